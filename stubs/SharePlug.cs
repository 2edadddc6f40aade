// Stand-in for the share plug-in, a device service: it only says the sheet opened.
public class SharePlug : UnityEngine.MonoBehaviour
{
    public virtual void CallSharePlug() => System.Console.WriteLine("Share sheet opened");
}
