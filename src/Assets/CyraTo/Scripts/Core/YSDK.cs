using CyraTo.Common;
using CyraTo.Platforms.Other;

namespace CyraTo.Core
{
    public static class YSDK
    {
        private static IAdUnitNotifier mc_notifier;

        // The platform's notifier, one for the program: OtherNotifier wherever no phone plug-in runs.
        public static IAdUnitNotifier GetNotifiers()
        {
            if (mc_notifier == null)
            {
                mc_notifier = new OtherNotifier();
            }
            return mc_notifier;
        }
    }
}
