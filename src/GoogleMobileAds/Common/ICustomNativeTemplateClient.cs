using System.Collections.Generic;
namespace GoogleMobileAds.Common
{
    /// Defines the interface between the native custom template ad C# code
    /// and the platform-specific client implementations.
    public interface ICustomNativeTemplateClient
    {
        /// Returns template Id corresponding to the native template.
        string GetTemplateId();

        /// Retrieves the image corresponding to the image assetName As a byte array.
        byte[] GetImageByteArray(string key);

        /// Returns a list of all available asset name strings in ad.
        List<string> GetAvailableAssetNames();

        /// Attempts to retrieves the string corresponding to the assetName.
        string GetText(string key);

        /// Should inform the network that we would like a click recorded for the asset with name
        /// assetName.
        void PerformClick(string assetName);

        /// Informs the native ad that is has been seen.
        void RecordImpression();
    }
}
