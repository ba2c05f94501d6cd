using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform access to one loaded custom template ad. Assets are addressed by the names from
    /// GetAvailableAssetNames, and images come back as raw bytes rather than a texture.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Returns the unique identifier for the template.
        string GetTemplateId();

        /**
         * Returns a byte array containing the image mapped to the given key.
         * Returns null if no such image exists.
         */
        byte[] GetImageByteArray(string key);

        /**
         * Returns all asset names available in the native ad.
         */
        List<string> GetAvailableAssetNames();

        /**
         * Returns the text value corresponding to the given asset key.
         * Returns null if no such text asset exists.
         */
        string GetText(string key);

        /**
         * Invokes a click on the asset corresponding to the given asset key.
         */
        void PerformClick(string assetName);

        /*
         * Records an impression using the provided rendered ad.
         */
        void RecordImpression();
    }
}
