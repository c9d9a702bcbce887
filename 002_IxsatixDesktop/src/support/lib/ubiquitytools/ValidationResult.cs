internal partial struct ValidationResult
{
    private void SetValid(bool valid)
    {
        isValid = valid;
    }

    private void SetMessage(string text)
    {
        message = text;
    }
}
