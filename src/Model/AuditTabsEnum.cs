/*
 * Tab selector that IAuditLogsRepository.FetchAuditLogs takes; ForMe is its only value.
 */
namespace DorneNo.Model
{
    public enum AuditTabsEnum
    {
        ForMe
    }
}
