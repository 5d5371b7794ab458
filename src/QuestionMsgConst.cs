/// <summary>
/// 答题常量
/// </summary>
public enum QuestionMsgConst
{
	INIT_ANSWER_IDX = -1,
	QUESTION_DAY_CHANGE_NONE = 0,
}
