/*
 * Current level number, kept in a static field across scene loads.
 */
using UnityEngine;

public class Common
{
    //当前关卡
    public static int Cur_Lv = 1;
}
