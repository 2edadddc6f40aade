// Stand-in for the share plug-in: the phone's share sheet is a device service; this says it opened.
public class SharePlug : UnityEngine.MonoBehaviour
{
    public virtual void CallSharePlug() => System.Console.WriteLine("Share sheet opened");
}
