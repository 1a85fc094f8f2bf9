namespace Caldelio
{
    public partial class FormMaxiMulti
    {
        /// <summary>
        /// The register SetRelayValue sets before CreateAndRegisterVariables, which takes it from y.
        /// </summary>
        private int RegisterMultiChannel { get { return y; } set { y = value; } }

        /// <summary>
        /// The raw count SetAO computes from the volts and writes.
        /// </summary>
        private long Value1;
    }
}
