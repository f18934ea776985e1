namespace Database.Liaisons.DX9
{
    // State component that is filled from and written back to a DX9 state block.
    public interface StateComponentDX9 : StateComponent
    {
        /// <summary>
        /// Paired with WriteModifications, which writes the component's changes back to the same
        /// block.
        /// </summary>
        void PopulateFromLoader(DX9PayloadLoader.StateBlockD3D9 loaderBlock);
        void WriteModifications(DX9PayloadLoader.StateBlockD3D9 loaderBlock);
    }
}
