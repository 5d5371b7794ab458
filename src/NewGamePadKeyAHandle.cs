/********************快捷键A处理****************************/
using UnityEngine;
using System.Collections.Generic;

internal class NewGamePadKeyAHandle 
{
    /// <summary>
    /// Created lazily by GetInstance on first use; the private constructor keeps other code from
    /// making another one.
    /// </summary>
    private static NewGamePadKeyAHandle instance;
    /// <summary>
    /// Used as a stack: the last added handler receives A presses. While the list is non-empty,
    /// NewGamePadHandle suppresses Start, B, X, Y, R1, L2 and R2.
    /// </summary>
    public List<IKeyAFunc> KeyAFuncList;
    private NewGamePadKeyAHandle() 
    {
        KeyAFuncList=new List<IKeyAFunc>();  
    }

    public static NewGamePadKeyAHandle GetInstance()
    {
        if (instance == null)
        {
            instance = new NewGamePadKeyAHandle();
        }
        return instance;
    }

    //添加执行快捷Func
    public void AddKeyAFuncHandle(IKeyAFunc obj)
    {
        MyDebug.Log("HandleKeyAPress KeyAFunc KeyAFuncList Count=" + KeyAFuncList.Count + ";============= AddKeyAFuncHandle " + obj.ToString());
        KeyAFuncList.Add(obj);
    }


    //删除执行快捷Func
    public void RemoveKeyAFuncHandle(IKeyAFunc obj)
    {
        MyDebug.Log("HandleKeyAPress KeyAFunc KeyAFuncList Count=" + KeyAFuncList.Count + ";============= RemoveKeyAFuncHandle " + obj.ToString());
        // List.Remove drops only the first equal entry and does nothing if it is absent, so a
        // handler added twice needs two removes.
        KeyAFuncList.Remove(obj);
       
    }

   //执行快捷Func
    public void OnKeyAPressed()
    {
        // Outside a city, registered handlers are ignored and the function button handles A.
        if (KeyAFuncList.Count == 0 || !World.IsCity())
        {
            MainFaceFuncBt.Instance.HandleFuncBt();
        }
        else
        {
            // For example, adding P1 then P2 sends A to P2; after P2 is removed, A goes to P1.
            int index = KeyAFuncList.Count - 1;
            IKeyAFunc Func = KeyAFuncList[index];
            MyDebug.Log("KeyAFunc KeyAFuncList Count=" + KeyAFuncList.Count + ";============= HandleKeyAPress in " + Func.ToString());
            Func.HandleKeyAPress();
        }



    }
}
