/*
 * Three plain generic reply holders; each constructor copies its arguments into same-named
 * settable properties, and the type parameters let every caller pick the types of message, data,
 * id and status per reply.
 */
namespace MitaRen.Controllers.API.Invoices.Models
{
    /// <summary>Replies to the chat-bot: a message; a message with data; a booked id with its status and messages.</summary>
    public class BotMessage<T>
    {
        public BotMessage(T message)
        {
            Message = message;
        }

        public T Message { get; set; }
    }

    public class BotMessageWithData<T1, T2>
    {
        public BotMessageWithData(T1 message, T2 data)
        {
            Message = message;
            Data = data;
        }

        public T1 Message { get; set; }
        public T2 Data { get; set; }
    }

    /// <summary>
    /// Arguments run id, status, messageAr, messageEn; when two type parameters are the same type,
    /// swapped arguments still compile.
    /// </summary>
    public class BotBooking<T1, T2, T3, T4>
    {
        public BotBooking(T1 id, T2 status, T3 messageAr, T4 messageEn)
        {
            Id = id;
            Status = status;
            MessageAr = messageAr;
            MessageEn = messageEn;
        }

        public T1 Id { get; set; }
        public T2 Status { get; set; }
        public T3 MessageAr { get; set; }
        public T4 MessageEn { get; set; }
    }
}
