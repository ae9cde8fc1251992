public static class ExampleMain { public static void Main() {} }
