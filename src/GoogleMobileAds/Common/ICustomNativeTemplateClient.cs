namespace GoogleMobileAds.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Client interface for a Custom Native Template Ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id of the Native Custom Template Ad.
        /// </summary>
        /// <returns>The Id of the Native Custom Template Ad.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the byte array of a ad image.
        /// </summary>
        /// <param name="key">The key pertaining to the image.</param>
        /// <returns>Byte array of image.</returns>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available image keys of a native custom template ad.
        /// </summary>
        /// <returns>List of keys for the image asset.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text of a certain key.
        /// </summary>
        /// <param name="key">The key requesting for text.</param>
        /// <returns>Text of the creative.</returns>
        string GetText(string key);

        /// <summary>
        /// Notifies the provider that a click has been performed on the asset with the
        /// given assetName.
        /// </summary>
        /// <param name="assetName">Asset name of the asset clicked.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Notifies the provider that the ad has been shown.
        /// </summary>
        void RecordImpression();
    }
}
