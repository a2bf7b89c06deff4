namespace A2B
{
    /// <summary>
    /// Marker interfaces that tie each toolbox algorithm to its cell: an algorithm implements one,
    /// and the cell names it in its RequiredAlgIntf attribute.
    /// </summary>
    public interface IA2B_Master_Node { }
    public interface IA2B_Slave_Node { }
    public interface IA2B242x_Master_Node { }
    public interface IA2B242x_Slave_Node { }
    public interface IA2B243x_Master_Node { }
    public interface IA2B243x_Slave_Node { }
    public interface IA2B_TargetProcessor_Node { }
    public interface IA2B_PeripheralDevice_ss_Node { }
    public interface IA2B_PeripheralDevice_src_Node { }
    public interface IA2B_PeripheralDevice_src2_Node { }
    public interface IA2B_PeripheralDevice_snk_Node { }
    public interface IA2B_PeripheralDevice_ahost_Node { }
    public interface IA2B_PeripheralDevice_i2c_Node { }
    public interface IA2BBF_242x_Master_Node { }
    public interface IA2BBF_242x_Slave_Node { }
}
