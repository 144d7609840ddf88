using UnityEngine;

/// <summary>
/// Pops the unlock button in.
/// </summary>
public class BuyUnlockAnimation : MonoBehaviour
{
    public void UnlockLevelBtn()
    {
        transform.localScale = Vector3.zero;
        iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }
}
