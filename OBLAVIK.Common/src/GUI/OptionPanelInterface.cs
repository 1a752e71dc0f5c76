namespace OBLAVIK.Common.GUI
{
    /// <summary>
    /// A module's page of options, returned by ModuleFacadeBase.GetOptionPanel; the module
    /// reads and writes its settings itself (ReadConfiguration / WriteConfiguration).
    /// </summary>
    public interface OptionPanelInterface
    {
    }
}
