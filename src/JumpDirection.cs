using UnityEngine;

/// <summary>
/// ジャンプ方向
/// </summary>
public enum JumpDirection
{
     /// <summary>
     /// Later members count up from 0; reordering changes their numbers.
     /// </summary>
     UPPER_LEFT = 0,    //左上
     LEFT,              //左
     BOTTOM_LEFT,       //左下
     UPPER_RIGHT,       //右上
     RIGHT,             //右
     BOTTOM_RIGHT,      //右下
     Up,         //上
     STREIGHT,          //真っ直ぐ
     BOTTOM,            //下
}
