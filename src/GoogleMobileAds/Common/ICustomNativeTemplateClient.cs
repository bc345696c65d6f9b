using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side view of a loaded custom native template ad. Text, images and clicks are looked
    /// up by the asset names from GetAvailableAssetNames.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {

        /// Gets the template ID string for this ad.
        string GetTemplateId();

        /// Gets the byte array for the asset corresponding to key as an image.
        byte[] GetImageByteArray(string key);

        /// Gets an unmodifiable list of all available assets.
        List<string> GetAvailableAssetNames();

        /// Gets the text value for the asset corresponding to key.
        string GetText(string key);

        /// Performs a click for the asset corresponding to key.
        void PerformClick(string assetName);

        /// Records impression.
        void RecordImpression();
    }
}
