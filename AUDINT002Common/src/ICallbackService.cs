/*
 * WCF callback contract through which the service pushes CBPacket events to clients.
 */
using System.ServiceModel;

namespace AUDINT002Common
{
    [ServiceContract]
    public interface ICallbackService
    {
        [OperationContract(IsOneWay = false)]
        void CBMessage(CBPacket pkt);
    }
}
