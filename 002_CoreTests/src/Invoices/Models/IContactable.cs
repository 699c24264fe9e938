/*
 * The contact view that Contact implements: an Id plus name, phone and email.
 */
namespace Invoices.Models
{
    public interface IContactable
    {
        int? Id { get; set; }
        string getName();
        string getPhone();
        string getEmail();
    }
}
