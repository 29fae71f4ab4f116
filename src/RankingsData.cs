using UnityEngine;

/// <summary>
/// 排行榜管理器数据
/// </summary>
public struct RankingsData
{
	/// <summary>
	/// 排名
	/// </summary>
	public int DT_ID;
	/// <summary>
	/// 玩家名字
	/// </summary>
	public string DT_Name;
	/// <summary>
	/// 玩家分数
	/// </summary>
	public int DT_Score;
}
