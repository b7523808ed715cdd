namespace Ralsatra.Theme.Bindings
{
    using System.Windows.Data;

    /// <summary>
    /// A read-only (one way) binding.
    /// </summary>
    public class BindingRO : Binding
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRO"/> class.
        /// </summary>
        public BindingRO()
        {
            this.Mode = BindingMode.OneWay;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRO"/> class with a path.
        /// </summary>
        /// <param name="path">The path of the source property.</param>
        public BindingRO(string path)
            : base(path)
        {
            this.Mode = BindingMode.OneWay;
        }
    }
}
