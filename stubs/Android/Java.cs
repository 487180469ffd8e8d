// Stands in for the Java.Lang, Java.Lang.Reflect, Java.IO and other Java/Javax bindings of Mono.Android.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject { }

    public class Object : IJavaObject, IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; private set; }
        public Class Class => new Class(GetType());
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator string(Object value) => value?.ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public sealed class Class : Object
    {
        internal readonly Type Type;
        internal Class(Type type) { Type = type; }
        /// <summary>
        /// Parameter types are ignored and nothing is looked up here, unlike Java, where a missing
        /// method throws NoSuchMethodException at once; this stub leaves the search to Invoke.
        /// </summary>
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => new Reflect.Method(Type, name);
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }
    public class ClassCastException : RuntimeException
    {
        public ClassCastException(string message) : base(message) { }
    }
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    public class AccessibleObject : Java.Lang.Object
    {
        public virtual bool Accessible { get; set; }
    }

    // Reflection on the stand-in's own objects: invokes a method of that name if the type has one.
    public sealed class Method : AccessibleObject
    {
        readonly Type type; readonly string name;
        internal Method(Type type, string name) { this.type = type; this.name = name; }
        /// <summary>
        /// Only a parameterless method is found and args are never passed on; a missing one throws
        /// a plain Java.Lang.Exception rather than NoSuchMethodException.
        /// </summary>
        public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args)
        {
            var m = type.GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) throw new Java.Lang.Exception("NoSuchMethodException: " + name);
            return m.Invoke(obj, null) as Java.Lang.Object;
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File dir, string name) { Path = System.IO.Path.Combine(dir.Path, name); }
        public virtual string Path { get; }
        public virtual string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public virtual string Name => System.IO.Path.GetFileName(Path);
        public virtual bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        /// <summary>
        /// A directory gives false here, while Java's delete also removes an empty directory.
        /// </summary>
        public virtual bool Delete()
        {
            if (!System.IO.File.Exists(Path)) return false;
            System.IO.File.Delete(Path);
            return true;
        }
        /// <summary>
        /// Always true here; Java returns false when the directory already exists or cannot be
        /// made.
        /// </summary>
        public virtual bool Mkdirs() { System.IO.Directory.CreateDirectory(Path); return true; }
        public virtual long Length() => System.IO.File.Exists(Path) ? new System.IO.FileInfo(Path).Length : 0;
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            System.IO.Directory.CreateDirectory(directory.Path);
            var path = System.IO.Path.Combine(directory.Path, prefix + Guid.NewGuid().ToString("N").Substring(0, 12) + suffix);
            System.IO.File.WriteAllBytes(path, new byte[0]);
            return new File(path);
        }
        public override string ToString() => Path;
    }
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Util { public sealed class UUID : Java.Lang.Object { public static UUID RandomUUID() => new UUID(); public override string ToString() => Guid.NewGuid().ToString(); } }
namespace Java.Nio.Charset { public sealed class StandardCharsets : Java.Lang.Object { } }
namespace Java.Security { public class GeneralSecurityException : Java.Lang.Exception { } }
namespace Java.Security.Spec { public interface IKeySpec : IJavaObject { } }
namespace Javax.Crypto { public class Cipher : Java.Lang.Object { } }
namespace Javax.Crypto.Spec { public class SecretKeySpec : Java.Lang.Object { } }
namespace Javax.Security.Auth { public interface IDestroyable : IJavaObject { } }
