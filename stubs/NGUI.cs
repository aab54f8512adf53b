// Stand-in for the NGUI UI kit: only the members this project calls. There is no renderer: a
// label keeps its text and a tween logs which way it plays and for how long.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    /// <summary>The button whose event is being handled; the host sets it around OnClick.</summary>
    public static UIButton current;
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UITweener : MonoBehaviour
{
    public float duration = 1f;

    public void Play() => PlayForward();

    public void PlayForward() => Run(true);

    public void PlayReverse() => Run(false);

    public void ResetToBeginning() => Debug.Log(name + " rewinds");

    void Run(bool forward)
    {
        Debug.Log(name + (forward ? " plays forward" : " plays in reverse") + " over " + duration + " s");
    }
}

public class TweenScale : UITweener { }

public class TweenAlpha : UITweener { }
