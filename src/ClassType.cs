/*
 * Plain holder classes that bundle lists of grid positions and animals, so several values travel
 * as one object; each constructor only stores its arguments, so the lists are shared by reference.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs two Vector2 lists with an event number; nothing here checks that the lists match in
/// length.
/// </summary>
public class TwoList {

    public TwoList(List<Vector2> m_List1, List<Vector2> m_List2, int m_EventNum)
    {
        List1 = m_List1;
        List2 = m_List2;
        EventNum = m_EventNum;
    }

    public List<Vector2> List1 { get; set; }
    public List<Vector2> List2 { get; set; }
    public int EventNum { get; set; }
};

public class EAList
{
    public EAList(List<Vector3> m_List1, List<Vector2> m_List2)
    {
        List1 = m_List1;
        List2 = m_List2;
    }

    public List<Vector3> List1 { get; set; }
    public List<Vector2> List2 { get; set; }
}

public class MoveDownList
{
    public MoveDownList(List<int> ColList, List<Vector2> NullposList, List<int> RowList, List<DrawAnimal> DrawAnimalList,
        List<int> TypeList, List<Vector2> Elist)
    {
        // 部分(1/3)动物下落
        m_ColList = ColList;
        m_NullposList = NullposList;
        m_RowList = RowList;
        m_DrawAnimalList = DrawAnimalList;
        // 特殊方块
        m_TypeList = TypeList;
        m_EList = Elist;

    }

    public List<int> m_ColList { get; set; }// 部分(1/3)动物下落
    public List<Vector2> m_NullposList { get; set; }
    public List<int> m_RowList { get; set; }
    public List<DrawAnimal> m_DrawAnimalList { get; set; }
    public List<int> m_TypeList { get; set; }// 特殊方块
    public List<Vector2> m_EList { get; set; }
}

public class CompleteMoveDown
{
    public CompleteMoveDown(Vector3 m_Data, List<Vector3> m_List1, List<Vector2> m_List2, DrawAnimal m_Type1, Vector2 m_ctPos)
    {
        Data = m_Data;
        List1 = m_List1;
        List2 = m_List2;
        Type1 = m_Type1;
		ctPos = m_ctPos;
    }

    /// <summary>
    /// This overload leaves ctPos at Vector2.zero, so callers that need ctPos must use the
    /// five-argument constructor.
    /// </summary>
    public CompleteMoveDown(Vector3 m_Data, List<Vector3> m_List1, List<Vector2> m_List2, DrawAnimal m_Type1)
    {
        Data = m_Data;
        List1 = m_List1;
        List2 = m_List2;
        Type1 = m_Type1;
    }

	/// <summary>
	/// Data is a field, not a property, so callers can set its parts in place, such as obj.Data.x =
	/// 1.
	/// </summary>
	public Vector3 Data;
    public DrawAnimal Type1 { get; set; }
	public Vector2 ctPos { get; set; }

    public List<Vector3> List1 { get; set; }
    public List<Vector2> List2 { get; set; }
}
