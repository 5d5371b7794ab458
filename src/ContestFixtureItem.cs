/*
 * Shows one player slot of a contest bracket with two loss markers toggled together; SetLabelInfo
 * sets the text and markers, and SetFail only switches the markers on.
 */
using UnityEngine;

public class ContestFixtureItem : MonoBehaviour
{

    public UILabel PlayerLabel;

    public GameObject FailFlagObject1;
    public GameObject FailFlagObject2;


    public void SetLabelInfo(string text, bool isfail = false)
    {
        PlayerLabel.text = text;
        FailFlagObject1.SetActive(isfail);
        FailFlagObject2.SetActive(isfail);
    }

    public void SetFail()
    {
        FailFlagObject1.SetActive(true);
        FailFlagObject2.SetActive(true);
    }

}
