/*
 * Three gender values for an ad request; Unknown, being 0, is the default.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Listing of various genders to specify with <see cref="AdRequest.Gender"/>
    /// </summary>
    public enum Gender
    {
        Unknown, Male, Female
    }
}
