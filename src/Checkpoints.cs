/*
 * Moves the arrow's target one checkpoint along the array per changeTarget call; i starts at -1,
 * so the call from Start aims at index 0, and with 3 checkpoints the fourth call sets the target
 * to null.
 */
using UnityEngine;

public class Checkpoints : MonoBehaviour
{

    #region 变量
    public Transform[] checkpoints;                  //按顺序排列的检查点，在场景中设置
    public lookAtDest arrowScript;                   //引用箭头
    private int i = -1;                              //箭头指向的检查点序号

    #endregion

    #region 生命周期函数
    private void Start()
    {
        //为空时查找箭头
        if (arrowScript == null)
        {
            arrowScript = FindObjectOfType<lookAtDest>();
        }
        //箭头指向第一个检查点
        changeTarget();
    }
    #endregion

    #region 检查点改变
    //箭头指向下一个检查点 i++，最后一个之后箭头没有目标
    public void changeTarget()
    {
        i++;
        arrowScript.Target = i < checkpoints.Length ? checkpoints[i] : null;
    }
    #endregion
}
