/*
 * Holds one user's link to a department as plain settable properties: integer keys for the
 * department, position and duty, plus contact and office text fields.
 */
namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
public class UserDept
{
    public int userDeptSeq { get; set; }
    public int deptSeq { get; set; }
    public int positionSeq { get; set; }
    public int dutySeq { get; set; }
    public string telNum { get; set; }
    public string faxNum { get; set; }
    public string email { get; set; }
    public string officeAddr1 { get; set; }
    public string officeAddr2 { get; set; }
    public string officeZipcode { get; set; }
    /// <summary>
    /// Typed as int rather than bool, so any integer can be stored here, not just two values.
    /// </summary>
    public int isMain { get; set; }
}
}
