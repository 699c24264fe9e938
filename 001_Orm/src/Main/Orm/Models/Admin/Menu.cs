/*
 * Maps class Menu to table Menu; it declares no mapped properties.
 */
namespace TellaRa.Core.Orm.Models.Admin
{
    public class Menu : Model
    {
    }
}
