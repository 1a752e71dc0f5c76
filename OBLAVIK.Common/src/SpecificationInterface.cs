namespace OBLAVIK.Common
{
    /// <summary>
    /// What the older two-argument ModuleFacadeBase.ParseSpecification gives back: a module
    /// specification that is not built on SpecificationBase.
    /// </summary>
    public interface SpecificationInterface
    {
    }
}
