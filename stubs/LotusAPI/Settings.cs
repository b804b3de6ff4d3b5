// Replaces the registry-backed settings of the LotusAPI library, which can't be had.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace LotusAPI.Settings
{
    public enum WriteProtectionType { None, Protected }

    // Reads and writes values under HKCU\Software\<application name>\<path>.
    public class RegistrySerializer
    {
        readonly string path;

        public RegistrySerializer(string path)
        {
            this.path = path;
        }

        string KeyName => $@"Software\{Registry.ApplicationName}\{path}";

        public object Read(string name, Type type, object defaultValue)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyName))
            {
                var text = key?.GetValue(name) as string;
                return text is null ? defaultValue : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
            }
        }

        public void Write(string name, Type type, object value)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue(name, TypeDescriptor.GetConverter(type).ConvertToInvariantString(value));
            }
        }
    }

    public abstract class Property
    {
        protected Property(string name, WriteProtectionType protection, string displayName, string category,
            string description, bool browsable, bool readOnly)
        {
            Name = name;
            DisplayName = string.IsNullOrEmpty(displayName) ? name : displayName;
            Category = string.IsNullOrEmpty(category) ? "Misc" : category;
            Description = description;
            Browsable = browsable;
            ReadOnly = readOnly || protection != WriteProtectionType.None;
        }

        public string Name { get; }
        public string DisplayName { get; }
        public string Category { get; }
        public string Description { get; }
        public bool Browsable { get; }
        public bool ReadOnly { get; }
        internal abstract Type ValueType { get; }
        internal abstract object Boxed { get; set; }
        internal abstract void Load(RegistrySerializer serializer);
    }

    // A named value with a default; each change is written through the owner's serializer.
    public class Property_<T> : Property
    {
        T value;
        RegistrySerializer serializer;

        public Property_(string name, T defaultValue, WriteProtectionType protection, string displayName,
            string category, string description, bool browsable, bool readOnly)
            : base(name, protection, displayName, category, description, browsable, readOnly)
        {
            Default = value = defaultValue;
        }

        public T Default { get; }

        public T Value
        {
            get => value;
            set
            {
                this.value = value;
                serializer?.Write(Name, typeof(T), value);
            }
        }

        public static implicit operator T(Property_<T> property) => property.Value;
        public override string ToString() => Convert.ToString(value);

        internal override Type ValueType => typeof(T);
        internal override object Boxed { get => Value; set => Value = (T)value; }

        internal override void Load(RegistrySerializer serializer)
        {
            this.serializer = serializer;
            value = (T)serializer.Read(Name, typeof(T), Default);
        }
    }

    // Shows each Property_ member in a PropertyGrid as one row of its value type.
    public class SettingObject : CustomTypeDescriptor
    {
        RegistrySerializer serializer;

        public RegistrySerializer Serializer
        {
            get => serializer;
            set
            {
                serializer = value;
                foreach (var p in Properties) p.Load(value);
            }
        }

        IEnumerable<Property> Properties => GetType().GetProperties().Where(x => typeof(Property).IsAssignableFrom(x.PropertyType))
            .Select(x => (Property)x.GetValue(this));

        public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
            new PropertyDescriptorCollection(Properties.Select(p => new Descriptor(p)).ToArray());

        public override object GetPropertyOwner(PropertyDescriptor pd) => this;

        class Descriptor : PropertyDescriptor
        {
            readonly Property property;

            public Descriptor(Property p)
                : base(p.Name, new Attribute[] { new CategoryAttribute(p.Category), new DescriptionAttribute(p.Description),
                    new DisplayNameAttribute(p.DisplayName), new BrowsableAttribute(p.Browsable) })
            {
                property = p;
            }

            public override Type ComponentType => typeof(SettingObject);
            public override bool IsReadOnly => property.ReadOnly;
            public override Type PropertyType => property.ValueType;
            public override object GetValue(object component) => property.Boxed;
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;

            public override void SetValue(object component, object value)
            {
                property.Boxed = value;
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }
}
