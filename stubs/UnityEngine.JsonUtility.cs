// Stand-in for the Unity engine's JSON serializer (UnityEngine.JsonUtility): it fills public fields
// and [SerializeField] private fields by name, those of base classes included, and no properties.
// The JSON itself is read by Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine {
    public static class JsonUtility {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings {
            ContractResolver = new FieldResolver(),
        };

        public static T FromJson<T>(string json) {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite) {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }

        private class FieldResolver : DefaultContractResolver {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType) {
                List<MemberInfo> members = new List<MemberInfo>();
                for (Type type = objectType; type != null; type = type.BaseType) {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        if (field.IsPublic || field.IsDefined(typeof(SerializeField), false)) {
                            members.Add(field);
                        }
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }
        }
    }
}
