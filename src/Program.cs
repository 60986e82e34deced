/*
 * Reads console lines in a loop and sends each non-blank one as a TestModel through a
 * Sender<TestModel>, printing a green confirmation on success or the exception message in red on
 * failure.
 */
using MessageQuque.Business.Model;
using MessageQuque.Client;
using System;

namespace MessageQuqueTester
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("<请输入发送到队列的消息内容>\r\n");
            // The loop ends only when input runs out; exceptions are caught per message, so one
            // failed send does not stop the prompt.
            while (true)
            {
                try
                {
                    // The colour is reset each turn because the previous success or error output
                    // leaves it green or red.
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.Write("> ");

                    var model = new TestModel();
                    model.Message = Console.ReadLine();
                    // ReadLine returns null at end of input, which ends the program; blank lines are skipped.
                    if (model.Message == null)
                    {
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(model.Message))
                    {
                        continue;
                    }

                    // A fresh sender is built for every message rather than reused across
                    // iterations.
                    var sender = new Sender<TestModel>();
                    sender.Enqueue(model);

                    Console.ForegroundColor = ConsoleColor.DarkGreen;
                    Console.WriteLine("\r\n成功: 消息\"{0}\"已发送到队列服务器\r\n", model.Message);
                }
                catch (Exception e)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine(e.Message);
                    Console.WriteLine();
                }
            }
        }
    }
}
