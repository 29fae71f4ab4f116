using UnityEngine;

/// <summary>
/// 登入签到数据
/// </summary>
public struct LandingData
{
	/// <summary>
	/// 当前签到的日期
	/// </summary>
	public int DT_CurrentDate;
	/// <summary>
	/// 今日是否已领取签到奖励
	/// </summary>
	public int DT_DIsReceive;
	/// <summary>
	/// 累积签到期数
	/// </summary>
	public int DT_Count;
	/// <summary>
	/// 当前累积签到是否已领取奖励
	/// </summary>
	public int DT_CIsReceive;
}
