using StackExchange.Redis;
using System;
using System.Text.Json;

namespace MessageQuque.Client
{
    public class Sender<T>
    {
        public void Enqueue(T model)
        {
            var server = Environment.GetEnvironmentVariable("QUEUE_SERVER") ?? "localhost";
            using (var connection = ConnectionMultiplexer.Connect(server))
            {
                // RPUSH onto the tail, so a consumer popping from the head reads in sending order.
                connection.GetDatabase().ListRightPush(typeof(T).Name, JsonSerializer.Serialize(model));
            }
        }
    }
}
