/*
 * Each checkpoint polls every frame for whether the shared arrow targets it, showing particles and
 * enabling its trigger only while it does. On entry by the player it hides its minimap marker,
 * schedules its own removal and asks Checkpoints to move the arrow on.
 */
using UnityEngine;

public class enterCheckpoint : MonoBehaviour
{

    #region 变量
    [HideInInspector]
    public lookAtDest arrowScript;                   //引用箭头的yaw
    [HideInInspector]
    public Checkpoints checkpoints;                  //控制检查点的类

    #endregion

    #region 生命周期函数
    /// <summary>
    /// Lookups run only when nothing was assigned beforehand, so an assigned reference is kept.
    /// </summary>
    private void Start()
    {
        //为空时查找  ----和箭头传递检查点
        if (arrowScript == null)
        {
            arrowScript = FindObjectOfType<lookAtDest>();
        }
        //查找控制检查点的类
        if (checkpoints == null)
        {
            checkpoints = FindObjectOfType<Checkpoints>();
        }
    }

    private void Update()
    {
        //如果箭头指向的不是自己
        if (arrowScript.Target != gameObject.transform)
        {
            GetComponent<ParticleSystem>().enableEmission = false;      //取消发射
            // With the collider off, a checkpoint that is not the current target cannot fire
            // OnTriggerEnter.
            GetComponent<BoxCollider>().enabled = false;
        }
        else //反之
        {
            GetComponent<ParticleSystem>().enableEmission = true;
            gameObject.SetActive(true);

            GetComponent<BoxCollider>().enabled = true;
        }
    }
    #endregion

    #region 碰撞检测
    //碰撞检测: 如果与玩家发生碰撞，则隐藏小地图上的标记，箭头指向下一个检查点
    //碰撞检测球体==检查点
    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player count.
        if (other.gameObject.tag == "Player")
        {
            //检查点销毁
            transform.GetChild(0).GetComponent<bl_MiniMapItem>().HideItem();    //隐藏小地图上的标记
            // Removal waits 0.1 seconds, while changeTarget below runs at once in this same call.
            Destroy(this.gameObject, 0.1f);                                        //当前创建的检查点

            //检查点改变 //换箭头指向下一个检查点i++
            checkpoints.changeTarget();           //方法changeTarget写在 Checkpoints.cs中
        }
    }
    #endregion
}
