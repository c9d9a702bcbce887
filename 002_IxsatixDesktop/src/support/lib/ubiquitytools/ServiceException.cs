internal sealed partial class ServiceException
{
    private void SetCode(ResultCode resultCode)
    {
        code = resultCode;
    }
}
