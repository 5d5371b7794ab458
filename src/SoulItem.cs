/*
 * One evolution choice: shows a reference's model and name, and a confirmation box. SetInfo
 * rebuilds the model only when the reference changes and otherwise just restarts the idle
 * animation. OnMsgBox refuses when the soul has equipment; otherwise it fills the box.
 * OnHandleEvolution then sends the reference ID and slot index.
 */
using UnityEngine;

public class SoulItem : MonoBehaviour
{
	public Transform parent;
    public UILabel soulName;
    public GameObject msgBox;
    public UILabel msgLabel1;
    public UILabel msgLabel2;

	/// <summary>
	/// prop is the reference whose model is shown and whose ID is sent; currentSoul is the soul
	/// whose equipment is checked and whose name fills the prompt.
	/// </summary>
	private SoulReference prop = null;

	private RoleObject ro = null;
	private Soul currentSoul = null;
	private int index = -1;
	public int Index
    {
		get
        {
			return index;
		}
	}

	public Soul soul { 
		get { return currentSoul; }
	}

	public SoulReference Prop
    {
		get
        {	
			return prop;	
		}	
	} 

	void OnEnable()
	{
		// The box is hidden each time the item is enabled.
		msgBox.gameObject.SetActive(false);	
	}

	void OnDestroy()
    { 
		Clear();
	}

	public void SetInfo(int index, SoulReference soulrefs, Soul soul)
    {
		// Calls with a -1 index or a null argument are ignored and leave the previous state.
		if (index == -1 || soulrefs == null || soul == null)
        {
			return;
		}

        // Identical arguments only restart the idle animation.
        if (index == this.index && soulrefs == prop && soul == this.soul)
        {
            ShowAnimation();
            return;
        }

		this.index = index;
		currentSoul = soul;
		// Index and soul are updated either way; the model is rebuilt only for a new reference.
		if (soulrefs != prop)
        {		
			prop = soulrefs;
			Init();
		}
        else
        {
            ShowAnimation();
        }
	}

	private void Init()
    {
        if (prop != null)
        {
            soulName.text = prop.Name;
            CreateRoleboject();
        }
	}

	public void Clear()
    {
        DisposeRo();
	} 	

    private void ShowAnimation()
    {
        if (ro != null && ro.Animation != null && ro.Animation["stand1"] != null)
        {
            ro.Animation.enabled = false;
            ro.Animation.enabled = true;
            ro.Animation.Stop("stand1");
            ro.Animation.CrossFade("stand1");
        }
    }

	private void CreateRoleboject()
    {
		// Rebuilds when there is no model, when loading has not finished, when the appearance
		// differs, or when the model was moved under another parent.
		if (ro == null || !ro.IsLoadOver || ro.cr.Apprid != prop.ApprId ||
            ro.Transform.parent != parent)
        {
			if (ro != null)
            {
				ro.Dispose();
				ro = null;
			}

			ClientRole cr = new ClientRole(0);
			cr.Apprid = prop.ApprId;
			ro = RoleObject.CreateGameObject(cr, true);
            ro.Setlayer(11);
			ro.Transform.parent = parent;
			ro.Transform.localScale = Vector3.one;
			ro.Transform.localEulerAngles = Vector3.zero;
			ro.Transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		}

        ro.Transform.localEulerAngles = Vector3.zero;
	}
	
	private void DisposeRo()
    {
		if (ro != null)
        {
			ro.Dispose();
			ro = null;
		}
	}	

    void OnMsgBox()
    {
        // A soul holding any equipment cannot evolve, so a prompt is shown instead of the box.
        if (currentSoul.HasEquip())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_EQUIP_CANNOT_EVOLUTION, false);
            return;
        }

        msgBox.gameObject.SetActive(true); 
        // currentSoul's name fills the first and third format slots, and the target's name fills
        // the second.
        msgLabel1.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOUL_EVOLUTION_MSG_FIRST_LINE), currentSoul.Prop.Name, prop.Name, currentSoul.Prop.Name);
        msgLabel2.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOUL_EVOLUTION_MSG_SECOND_LINE), currentSoul.Prop.Name);
    }

    void CloseMsgBox()
    {
        msgBox.gameObject.SetActive(false);
    }

    void OnHandleEvolution()
    {
        MainPlayer.Instance.SendEvolutionSoul(prop.ID, index);	
    }
}
