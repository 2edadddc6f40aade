// Stand-in for the ad plug-in: the ad service is not rebuilt, so this shows no ad.
public class AdmobInterstitial : UnityEngine.MonoBehaviour
{
}
