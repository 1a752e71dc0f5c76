namespace OBLAVIK.ModelChecking.Ultility
{
    /// <summary>
    ///  Elements in the RED Stack
    /// </summary>
    public struct MyNode
    {
        public int value; //id of the stack element
        /// <summary>
        /// Tail is a separate type, so copying this struct copies only that field's value.
        /// </summary>
        public Tail tail; //id of the tail of the stack 
    }
}
