/*
    动物购买数据
*/
public class Protocol_GetAnimalVarSystem : BaseProtocolContent
{
    /// <summary>
    /// Starts null; a reply must set it before its fields are read.
    /// </summary>
    public Protocol_Data_GetAnimalVarSystem data;
}
