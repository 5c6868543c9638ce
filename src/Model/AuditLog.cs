/*
 * Declares no members; IAuditLogsRepository.FetchAuditLogs returns pages of them.
 */
namespace DorneNo.Model
{
    public class AuditLog
    {
    }
}
