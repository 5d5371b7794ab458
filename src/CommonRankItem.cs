/*
 * Provides a reusable rank row of up to six labels whose colours come from a small fixed palette
 * chosen by enum. Set writes text and one shared colour to each assigned label, while SetColor
 * recolours each label on its own; both skip labels left unassigned. UIItemAttribute lets a field
 * be tagged, possibly several times, with a column value.
 */
using UnityEngine;

[System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
public class UIItemAttribute : System.Attribute
{
    public UIItemCol col;

    public UIItemAttribute(UIItemCol c)
    {
        col = c;
    }
}

public class CommonRankItem : MonoBehaviour
{
    public static Color white = new Color(1, 1, 1);
    public static Color red = new Color(1, 0, 0);
    public static Color green = new Color(0, 1, 0);
    /// <summary>
    /// Blue and orange put 0.6 in one channel, which makes them lighter than the pure primaries
    /// above.
    /// </summary>
    public static Color blue = new Color(0, 0.6f, 1);
    public static Color orange = new Color(1, 0.6f, 0);//橙色

    public static Color grayHigh = new Color(0.77254903f, 0.76862746f, 0.76862746f);  //灰色
    public static Color grayLow = new Color(0.49019608f, 0.48235294f, 0.4745098f); //灰色
    public static Color grayBlue = new Color(0.2f, 0.43137255f, 0.5411765f);//灰蓝色

    public UILabel lbl01;
    public UILabel lbl02;
    public UILabel lbl03;
    public UILabel lbl04;
    public UILabel lbl05;
    public UILabel lbl06;

    public enum COLOR
    {
        WHITE,
        RED,
        GREEN,
        BLUE,
        ORANGE,
        GRAY_HIGH,
        GRAY_LOW,
        GRAY_BLUE
    }

    /// <summary>
    /// Every text defaults to "-", so a call with only a colour resets all labels to dashes; for
    /// example Set(COLOR.RED, "1", "Name") shows 1 and Name in red, with the other four labels as
    /// red dashes.
    /// </summary>
    public void Set(COLOR clr, System.String text1 = "-", System.String text2 = "-",
           System.String text3 = "-", System.String text4 = "-", System.String text5 = "-", System.String text6 = "-")
    {
        Color color = ToColor(clr);
        if (lbl01 != null)
        {
            lbl01.color = color;
            lbl01.text = text1;
        }

        if (lbl02 != null)
        {
            lbl02.color = color;
            lbl02.text = text2;
        }

        if (lbl03 != null)
        {
            lbl03.color = color;
            lbl03.text = text3;
        }

        if (lbl04 != null)
        {
            lbl04.color = color;
            lbl04.text = text4;
        }

        if (lbl05 != null)
        {
            lbl05.color = color;
            lbl05.text = text5;
        }

        if (lbl06 != null)
        {
            lbl06.color = color;
            lbl06.text = text6;
        }
    }

    /// <summary>
    /// Each default of 0 is COLOR.WHITE, the first enum member, so unspecified labels turn white;
    /// unlike Set, the label texts stay unchanged.
    /// </summary>
    public void SetColor(COLOR c_1 = 0, COLOR c_2 = 0,
                         COLOR c_3 = 0, COLOR c_4 = 0, COLOR c_5 = 0, COLOR c_6 = 0)
    {
        if (lbl01 != null)
        {
            lbl01.color = ToColor(c_1);
        }
        if (lbl02 != null)
        {
            lbl02.color = ToColor(c_2);
        }
        if (lbl03 != null)
        {
            lbl03.color = ToColor(c_3);
        }
        if (lbl04 != null)
        {
            lbl04.color = ToColor(c_4);
        }
        if (lbl05 != null)
        {
            lbl05.color = ToColor(c_5);
        }
        if (lbl06 != null)
        {
            lbl06.color = ToColor(c_6);
        }
    }

    /// <summary>
    /// Starts at white so any value outside the enum, such as a cast integer, still yields white
    /// rather than failing.
    /// </summary>
    Color ToColor(COLOR c)
    {
        Color result = white;
        switch (c)
        {
            case COLOR.WHITE: result = white; break;
            case COLOR.RED: result = red; break;
            case COLOR.ORANGE: result = orange; break;
            case COLOR.GREEN: result = green; break;
            case COLOR.BLUE: result = blue; break;
            case COLOR.GRAY_LOW: result = grayLow; break;
            case COLOR.GRAY_HIGH: result = grayHigh; break;
            case COLOR.GRAY_BLUE: result = grayBlue; break;
        }
        return result;
    }
}
