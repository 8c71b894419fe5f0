// An example of the AN binding: it initializes the Audience Network SDK, reads its errors and
// sizes, and makes a banner, each through the binding's own JNI calls.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Com.Facebook.Ads;

Context context = Application.Context;
AudienceNetworkAds.BuildInitSettings(context)
    .WithInitListener(new InitListener())
    .WithMediationService("EXAMPLE_MEDIATION")
    .WithPlacementIds(new List<string> { "EXAMPLE_PLACEMENT_ID" })
    .Initialize();
Console.WriteLine($"IsInitialized: {AudienceNetworkAds.IsInitialized(context)}");

AdError error = AdError.NoFill;
Console.WriteLine($"AdError.NoFill: code {error.ErrorCode}, message \"{error.ErrorMessage}\"");
AdSize size = AdSize.Banner32050;
Console.WriteLine($"AdSize.Banner32050: {size.Width} x {size.Height}");

AdView adView = new AdView(context, "EXAMPLE_PLACEMENT_ID", size);
adView.LoadAd();
Console.WriteLine($"AdView {adView.PlacementId}: loaded, invalidated {adView.IsAdInvalidated}");
foreach (string placementId in new[] { "EXAMPLE_PLACEMENT_ID", "UNKNOWN_PLACEMENT_ID" })
{
    Console.WriteLine($"GetAdFormatForPlacement({placementId}): {AudienceNetworkAds.GetAdFormatForPlacement(context, placementId)}");
}

/// <summary>
/// Prints the result that the SDK hands back once it is initialized.
/// </summary>
class InitListener : Java.Lang.Object, AudienceNetworkAds.IInitListener
{
    public void OnInitialized(AudienceNetworkAds.IInitResult result)
    {
        Console.WriteLine($"InitResult: success {result.IsSuccess}, message {result.Message ?? "none"}");
    }
}
