using System;
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
  /// <summary>
  /// A unique identifier to identify an <see cref="IWorkerThread"/>.
  /// </summary>
  public class ServiceHandle
  {
    /// <summary>
    /// Identity rests only on this value; two handles are equal exactly when their identifiers
    /// match, whichever instance holds them.
    /// </summary>
    private readonly Guid m_Guid;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceHandle"/> class.
    /// </summary>
    public ServiceHandle()
    {
      // Each new handle gets a fresh random identifier, so separately constructed handles never
      // compare equal in practice.
      m_Guid = Guid.NewGuid();
    }

    /// <summary>
    /// Gets the unique identifier.
    /// </summary>
    /// <value>The unique identifier.</value>
    public Guid Id
    {
      get { return m_Guid; }
    }

    /// <summary>
    /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
    /// <returns>
    /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // A non-handle argument makes the cast give null, which returns false below.
      ServiceHandle serviceHandle = obj as ServiceHandle;

      // The cast to ServiceHandle routes this test through the overloaded operator, which handles
      // null without recursing into Equals.
      if (serviceHandle == (ServiceHandle)null)
        return false;
      else
        return Id == serviceHandle.Id;
    }

    /// <summary>
    /// Determines whether the specified service handle is equal to current service handle.
    /// </summary>
    /// <param name="otherServiceHandle">The other service handle.</param>
    /// <returns>
    /// 	<c>true</c> if the service handles are equal; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(ServiceHandle otherServiceHandle)
    {
      if (otherServiceHandle == (ServiceHandle)null)
        return false;
      else
        return Id == otherServiceHandle.Id;
    }

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="leftServiceHandle">The left service handle.</param>
    /// <param name="rightServiceHandle">The right service handle.</param>
    /// <returns>
    /// 	<c>true</c> if the service handles are equal; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator ==(ServiceHandle leftServiceHandle, ServiceHandle rightServiceHandle)
    {
      // Reference equality is checked first so that two nulls, or the same instance, compare equal
      // without touching Id.
      if (object.ReferenceEquals(leftServiceHandle, rightServiceHandle))
        return true;

      // If exactly one side is null they differ; this guard keeps Id from being read on a null
      // reference.
      if (object.ReferenceEquals(leftServiceHandle, null) || object.ReferenceEquals(rightServiceHandle, null))
        return false;

      return leftServiceHandle.Id == rightServiceHandle.Id;
    }

    /// <summary>
    /// Implements the operator !=.
    /// </summary>
    /// <param name="leftServiceHandle">The left service handle.</param>
    /// <param name="rightServiceHandle">The right service handle.</param>
    /// <returns>
    /// 	<c>true</c> if the service handles are NOT equal; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator !=(ServiceHandle leftServiceHandle, ServiceHandle rightServiceHandle)
    {
      return !(leftServiceHandle == rightServiceHandle);
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
    /// </returns>
    public override int GetHashCode()
    {
      // The hash comes from the same identifier that equality uses, so equal handles hash alike
      // and can key dictionaries.
      return Id.GetHashCode();
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      return Id.ToString();
    }
  }
}
