/// <summary>
/// The kinds of ad a channel can show, with None as the empty choice.
/// </summary>
public enum AdType
{
    None,
    Interstitial,
    NewInterstitial,
    FullVideo,
    RewardVideo,
    Banner
}
