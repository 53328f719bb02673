/*
 * Chainable wafer query in which IsWaferShape and IsWaferSize each return another result whose
 * Value holds the answer.
 */
namespace Rendario.Applications.SAL
{
    public interface IWaferTypeQueryResult
    {
        bool Value { get; }

        IWaferTypeQueryResult IsWaferShape(WaferShape shape);

        IWaferTypeQueryResult IsWaferSize(int size);
    }
}
