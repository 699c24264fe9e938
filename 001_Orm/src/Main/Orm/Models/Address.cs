/*
 * Maps class Address to table Address; it declares no mapped properties.
 */
namespace TellaRa.Core.Orm.Models
{
    public class Address : Model
    {
    }
}
