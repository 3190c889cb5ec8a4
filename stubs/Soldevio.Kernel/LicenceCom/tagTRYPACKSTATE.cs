// Stand-in for the licence COM library's enums (tagTRYPACKSTATE: the state of a product's trial
// or licence; tagDISTR_TRY_TYPE: the trial kind a distribution declares).
namespace PROMTPROLib
{
    public enum tagTRYPACKSTATE
    {
        TRYPACKSTATE_NO_EXPIRATION = 0,
        TRYPACKSTATE_LEGAL_EXPIRATION_ABSOLUTE = 1,
        TRYPACKSTATE_LEGAL_EXPIRATION_PERIOD = 2,
        TRYPACKSTATE_LEGAL_ACTIVATION_PERIOD = 3,
        TRYPACKSTATE_AVAILABLE = 4,
        TRYPACKSTATE_PURCHASED = 5,
    }

    public enum tagDISTR_TRY_TYPE
    {
        DISTR_TRY_TYPE_NONE = 0,
        DISTR_TRY_TYPE_ABSOLUTE = 1,
        DISTR_TRY_TYPE_RELATIVE = 2,
    }
}
