// Plain stand-in for the AdMob ad service: Instance is always there, and no ad is ever shown.
public class AdMob_Manager
{
    public static AdMob_Manager Instance = new AdMob_Manager();

    public void HideBanner(bool state) { }
}
