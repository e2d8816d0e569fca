namespace IntercomProgramSoft
{
    // Named only as the DataSource type of Form12_AesKey's unused BindingSource.
    public class FrmRXGroup
    {
    }
}
