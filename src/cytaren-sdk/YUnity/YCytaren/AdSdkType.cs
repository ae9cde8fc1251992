/// <summary>
/// The ad channels that CytarenSdk switches on to choose which ad calls run.
/// </summary>
public enum AdSdkType
{
    MGC,
    MOMOYU,
    ERSANSAN,
    OPPO
}
