internal partial struct ValidationResult
{
    private void SetValue(bool valid)
    {
        isValid = valid;
    }

    private void SetValue(string text)
    {
        message = text;
    }
}
