namespace SPMS2CRS
{
    // Kind of account a screen lists, selects or creates.
    public enum AccountType
    {
        Account,
        Companies,
        Company,
        IntOperator,
        InternationalTourOperators
    }
}
