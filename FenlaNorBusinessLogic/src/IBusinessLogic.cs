/*
 * Contract for operation classes: set input properties, then call Invoke.
 */
namespace FenlaNor.BusinessLogic
{
    internal interface IBusinessLogic
    {
        void Invoke();
    }
}
