/// <summary>
/// Unity saves enum fields as their integer value, so reordering these members changes saved
/// choices.
/// </summary>
public enum BannerType
{
    Small,
    Big
}
