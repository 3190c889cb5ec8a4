// Stand-in for the kernel's Soldevio.ErrorCode: the error codes SoldevioException carries.
namespace Soldevio
{
    public enum ErrorCode
    {
        TPT_OK = 0,
        TPT_ERR_UNKNOWN = 1,
        TPT_ERR_NO_USERS = 2, CannotFindUser = TPT_ERR_NO_USERS,
        TPT_ERR_NO_DIRECTION = 3,
        TPT_ERR_LICENSE = 4,
    }
}
