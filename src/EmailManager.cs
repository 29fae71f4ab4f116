using UnityEngine;

public enum CreateGameType : ushort
{
	/// <summary>
	/// Being 0, this is the value an unassigned CreateGameType field holds.
	/// </summary>
	SIWANG_ANIMATION = 0,
	AMPLIFICATION_ANIMATION = 0x0001,
}

/// <summary>
/// 邮件信息结构体
/// </summary>
public struct EmailData
{
	/// <summary>
	/// 邮件ID
	/// </summary>
	public int DT_Id;
	/// <summary>
	/// 邮件名
	/// </summary>
	public string DT_Name;
	/// <summary>
	/// 邮件标题
	/// </summary>
	public string DT_Title;
	/// <summary>
	/// 邮件内容
	/// </summary>
	public string DT_Content;
	/// <summary>
	/// 发件时间
	/// </summary>
	public string DT_Time;
	/// <summary>
	/// 是否已读过邮件
	/// </summary>
	public bool DT_IsRead;

	/// <summary>
	/// 奖励1的数值
	/// </summary>
	public int DT_Reward1;
	/// <summary>
	/// 奖励1的类型
	/// </summary>
	public int DT_Type1;

	/// <summary>
	/// 奖励1是否已领取
	/// </summary>
	public bool DT_IsReward1;

	/// <summary>
	/// 奖励2的数值
	/// </summary>
	public int DT_Reward2;
	/// <summary>
	/// 奖励2的类型
	/// </summary>
	public int DT_Type2;
	/// <summary>
	/// 奖励2是否已领取
	/// </summary>
	public bool DT_IsReward2;

	/// <summary>
	/// 奖励3的数值
	/// </summary>
	public int DT_Reward3;
	/// <summary>
	/// 奖励3的类型
	/// </summary>
	public int DT_Type3;
	/// <summary>
	/// 奖励3是否已领取
	/// </summary>
	public bool DT_IsReward3;

	/// <summary>
	/// 是否全部领取 
	/// </summary>
	public bool DT_IsAllReward;
}



/// <summary>
/// 全局传输信息
/// </summary>
public enum GlobalMsg:ushort
{
	/// <summary>
	/// Numbering starts at 1, so the rest follow as DRAG = 2 through RESTART = 7, and a default
	/// GlobalMsg of 0 matches no message. Inserting a member renumbers every member after it.
	/// </summary>
	MSG_ANIMAL_SELECTED = 1,
	MSG_ANIMAL_DRAG,
	MSG_ANIMAL_DRAGRELEASE,
	MSG_ANIMAL_SPECIAL,
	MSG_ANIMAL_BLINKANI,
	MSG_ANIMAL_DEAD,
	MSG_RESTART,
}
