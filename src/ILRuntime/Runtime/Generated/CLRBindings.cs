/*
 * Registers eleven generated CLR bindings with the ILRuntime domain it is given, one Register call
 * per bound type.
 */
namespace ILRuntime.Runtime.Generated
{
    public class CLRBindings
    {
        /// <summary>
        /// Registers every CLR binding with the domain.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The domain must already exist; Program creates a fresh one and calls this once,
            // before building the boot object.
            OperateSkeletonGraphic_Binding.Register(app);
            ParMove_Binding.Register(app);
            ParticleControl_Binding.Register(app);
            PirateShipBox_Binding.Register(app);
            SDK_Binding.Register(app);
            ScrollNumber_Binding.Register(app);
            SearchInputField_Binding.Register(app);
            ShowBeiScript_Binding.Register(app);
            UnityEngine_Animator_Binding.Register(app);
            UnityEngine_Application_Binding.Register(app);
            UnityEngine_AsyncOperation_Binding.Register(app);
        }
    }
}
