/*
 * Each frame turns its object about the vertical axis toward Target and keeps pitch and roll;
 * Atan2(x, z) gives 0° for a target straight along +z and 45° for one offset by (10, 0, 10).
 */
using UnityEngine;

public class lookAtDest : MonoBehaviour
{

    #region 变量
    public Transform Target;                         //箭头指向的检查点

    #endregion

    #region 生命周期函数
    private void Update()
    {
        //没有目标时保持不动
        if (Target == null)
        {
            return;
        }
        //只绕竖直轴转动(yaw)，朝向目标
        Vector3 dir = Target.position - transform.position;
        Vector3 angles = transform.eulerAngles;
        angles.y = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
        transform.eulerAngles = angles;
    }
    #endregion
}
