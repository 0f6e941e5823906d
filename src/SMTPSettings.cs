/*
 * Typed query collection for fetching SMTPSetting records, adding nothing to its base.
 */
using System.Runtime.Serialization.Formatters.Binary;
using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data
{
 public class SMTPSettings : Nolics.ORMapper.Base.Query<SMTPSetting>
 {
 public SMTPSettings()
 {
 }
 }
}
