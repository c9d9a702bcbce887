internal sealed partial class ServiceException2
{
    private void SetCode(ResultCode resultCode)
    {
        code = resultCode;
    }
}
