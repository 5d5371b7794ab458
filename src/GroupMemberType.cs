/*
 * Converts guild member roles between int codes and text, and answers permission questions from a
 * role code. ToString gets display text through ErrorCodes.GetText. ToInt parses fixed Chinese
 * titles. IsLeader, IsHaveCompetence and IsHaveApproval test which roles lead, manage or approve.
 */
using System.Collections.Generic;

/// <summary>
/// 帮会成员职责类型 
/// </summary>
public class GroupMemberType
{
    public const int MEMBER = 0;
    public const int VICE_LEADER = 1;
    public const int LEADER = 2;
    public const int RECRUITED = 3;
    public const int ELITE = 4;

    private static Dictionary<string, int> m_dictionary;

    public static string ToString(int type)
    {
        // The result starts as the member text, so an unknown code such as 9 falls through the
        // switch and still returns the member label.
        string sType = ErrorCodes.GetText(ErrorCodes.GROUP_MEMBER);
        switch (type)
        {
            case MEMBER: sType = ErrorCodes.GetText(ErrorCodes.GROUP_MEMBER); break;
            case VICE_LEADER: sType = ErrorCodes.GetText(ErrorCodes.GROUP_VICE_LEADER); break;
            case LEADER: sType = ErrorCodes.GetText(ErrorCodes.GROUP_NLEADER); break;
            case RECRUITED: sType = ErrorCodes.GetText(ErrorCodes.GROUP_RECRUITED); break;
            case ELITE: sType = ErrorCodes.GetText(ErrorCodes.GROUP_ELITE); break;
        }
        return sType;
    }

    public static int ToInt(string sMemberType)
    {
        switch (sMemberType)
        {
            case "帮众": return MEMBER;
            case "副帮主": return VICE_LEADER;
            case "帮主": return LEADER;
            case "堂主": return RECRUITED;
            case "精英": return ELITE;
            // A null or unrecognised string goes to default and maps to MEMBER rather than
            // failing.
            default: return MEMBER;
        }
    }

    public static bool IsLeader(int type)
    { 
        return type == LEADER;
    }

    public static bool IsHaveCompetence(int type)
    { 
        return type == LEADER || type == VICE_LEADER; 
    }

    // 是否有权审批
    public static bool IsHaveApproval(int type)
    {
        // Approval adds RECRUITED to the two roles that IsHaveCompetence accepts.
        return type == LEADER || type == VICE_LEADER || type == RECRUITED;
    }

}
