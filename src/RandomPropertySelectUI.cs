/*
 * Builds one toggle button per core hold-effect id from a template in Awake and limits selection
 * to three buttons. OnBeforeToggled cancels the toggle when a fourth, unselected button is
 * clicked; OnAfterToggled adds or removes the button in SelectedButtons. OK hides the panel and,
 * when anything is selected, calls the confirm handler of the main window's random-property UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomPropertySelectUI : MonoBehaviour
{
    public UIGrid propertyGrid;
    public UIToggleButon propertyButtonTl;
    public List<UIToggleButon> PropertyButtons;
    public List<UIToggleButon> SelectedButtons;
    public EquipEnchanceMainUI mainUI;
    private void Awake()
    {
        PropertyButtons = new List<UIToggleButon>();
        SelectedButtons = new List<UIToggleButon>();
        // Buttons are created once per object lifetime, since Awake runs only once.
        InitPropertyButton();
    }

    //初始化属性按钮
    private void InitPropertyButton()
    {
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CorePhysics));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreStrength));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreAgility));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreSpell));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreFire));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreLight));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreIce));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CorePoison));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreHoly));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CoreEner));
        PropertyButtons.Add(CreatePropertyButton((int)HoldEffectFuncId.CorePR));
       
        // The grid is laid out once, after all eleven buttons are parented to it.
        propertyGrid.Reposition();
    }

    //创建属性按钮
    private UIToggleButon CreatePropertyButton(int propertyId)
    {
        UIToggleButon button = UnityEngine.Object.Instantiate(propertyButtonTl) as UIToggleButon;
        button.transform.parent = propertyGrid.transform;
        button.transform.localScale = propertyButtonTl.transform.localScale;
        // Each clone copies the template's scale and position; the grid layout then places it.
        button.transform.localPosition = propertyButtonTl.transform.localPosition;
        button.gameObject.SetActive(true);
        // The button carries the hold-effect id, and its label shows that effect's caption.
        button.id = propertyId;
        button.label.text = HoldEffect.GetDisplayCaption(propertyId);
        return button;
    }

    private void OnEnable()
    {
        
    }

    private void OnDisable()
    {

    }

    //确定
    private void OnOk()
    {
        this.gameObject.SetActive(false);
        //设置回调
        if (SelectedButtons.Count > 0)
        {
            // SelectedButtons is not cleared here, so the selection stays when the panel is opened
            // again.
            mainUI.randomPropertyUI.OnOnKeyRandomSureClick();
        }

    }
    //取消
    private void OnCancel()
    {
        this.gameObject.SetActive(false);
    }
    //开始点击
    private void OnBeforeToggled(UIToggleButon sender)
    {
        if (!SelectedButtons.Contains(sender))
        {
            // With three buttons already selected, a fourth unselected button has its toggle
            // cancelled.
            if (SelectedButtons.Count == 3)
            {
                sender.Cancel = true;
            }
            else
            {
                sender.Cancel = false;
            }
        }
        else
        {
            // Selected buttons can always be toggled, so they can be deselected.
            sender.Cancel = false;
        }
    }
    //点击后
    private void OnAfterToggled(UIToggleButon sender)
    {
        // A selected button that is now off is removed, freeing one of the three places.
        if (SelectedButtons.Contains(sender) && !sender.toggled)
        {
            SelectedButtons.Remove(sender);
            return;
        }
        // Adds only while fewer than three are held, so the list never grows past three.
        if (SelectedButtons.Count < 3)
        {
            SelectedButtons.Add(sender);
            Debug.Log("Selected property id=" + sender.id);
        }
    }
}
