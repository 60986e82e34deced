/*
 * Plain data holder carrying one settable text message, with no behavior.
 */
namespace MessageQuque.Business.Model
{
    public class TestModel
    {
        public string Message { get; set; }
    }
}
