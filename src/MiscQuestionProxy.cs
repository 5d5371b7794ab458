/// <summary>
/// 答题配置查询
/// </summary>
public static class MiscQuestionProxy
{
	// 免答: the answer a question screen records when the player skips the question (answers are 0-3);
	// it counts as right.
	public const int missAnswerType = 4;
}
