#pragma warning disable CS1570 // XML comment has badly formed XML

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class TypeShapeProvider_LanviTix_Extensibility_Hosting : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.ITypeShape<bool>? __Boolean;
        private global::PolyType.ITypeShape<global::System.Threading.CancellationToken>? __CancellationToken;
        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback>? __IPluginHostCallback;
        private const ulong __RequiredMembersMask_IPluginHostCallback_0_PublishPayload = 3UL;
        private const ulong __RequiredMembersMask_IPluginHostCallback_1_Log = 3UL;
        private const ulong __RequiredMembersMask_IPluginHostCallback_3_RequestUserInputAsync = 3UL;
        private const ulong __RequiredMembersMask_IPluginHostCallback_4_RequestSettingsSnapshotAsync = 1UL;
        private const ulong __RequiredMembersMask_IPluginHostCallback_5_RequestSettingWriteAsync = 7UL;
        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc>? __IPluginHostRpc;
        private const ulong __RequiredMembersMask_IPluginHostRpc_0_InitializeAsync = 1UL;
        private const ulong __RequiredMembersMask_IPluginHostRpc_2_ApplyConfigurationAsync = 3UL;
        private const ulong __RequiredMembersMask_IPluginHostRpc_4_SettingsChanged = 1UL;
        private global::PolyType.ITypeShape<int>? __Int32;
        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>? __PluginDescriptorDto;
        private global::PolyType.ITypeShape<string>? __String;
        private global::PolyType.ITypeShape<global::PolyType.Abstractions.Unit>? __Unit;

        private TypeShapeProvider_LanviTix_Extensibility_Hosting()
        {
        }

        private const global::System.Reflection.BindingFlags __BindingFlags_Instance_All = global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance;
        private const global::System.Reflection.BindingFlags __BindingFlags_All = __BindingFlags_Instance_All | global::System.Reflection.BindingFlags.Static;

        private T __Init_Singleton<T>(ref T? field, T value) where T : class
        {
            return global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;
        }

        /// <summary>Gets an instance of <see cref="TypeShapeProvider_LanviTix_Extensibility_Hosting"/></summary>
        public static TypeShapeProvider_LanviTix_Extensibility_Hosting Default { get; } = new();

        /// <summary>Resolves the ITypeShape from representing the provided <see cref="global::System.Type"/>.</summary>
        public override global::PolyType.ITypeShape? GetTypeShape(global::System.Type type)
            => (type?.ToString()) switch
            {
                "System.Boolean" => __GetShape_Boolean(type),
                "System.Threading.CancellationToken" => __GetShape_CancellationToken(type),
                "LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback" => __GetShape_IPluginHostCallback(type),
                "LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc" => __GetShape_IPluginHostRpc(type),
                "System.Int32" => __GetShape_Int32(type),
                "LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto" => __GetShape_PluginDescriptorDto(type),
                "System.String" => __GetShape_String(type),
                "PolyType.Abstractions.Unit" => __GetShape_Unit(type),
                _ => null,
            };

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::System.Boolean"/>.</summary>
        public global::PolyType.ITypeShape<bool> Boolean
            => __Boolean ?? __Init_Singleton(ref __Boolean, __Create_Boolean());

        private global::PolyType.ITypeShape<bool> __Create_Boolean()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<bool>
            {
                Provider = this,
            };

            return typeShape;
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::System.Threading.CancellationToken"/>.</summary>
        public global::PolyType.ITypeShape<global::System.Threading.CancellationToken> CancellationToken
            => __CancellationToken ?? __Init_Singleton(ref __CancellationToken, __Create_CancellationToken());

        private global::PolyType.ITypeShape<global::System.Threading.CancellationToken> __Create_CancellationToken()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.Threading.CancellationToken>
            {
                Provider = this,
            };

            return typeShape;
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback"/>.</summary>
        public global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback> IPluginHostCallback
            => __IPluginHostCallback ?? __Init_Singleton(ref __IPluginHostCallback, __Create_IPluginHostCallback());

        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback> __Create_IPluginHostCallback()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback>
            {
                MethodsFactory = __CreateMethods_IPluginHostCallback,
                AttributeFactory = __CreateAttributes_IPluginHostCallback,
                Provider = this,
            };

            return typeShape;
        }

        private global::PolyType.Abstractions.IMethodShape[] __CreateMethods_IPluginHostCallback()
        {
            return new global::PolyType.Abstractions.IMethodShape[]
            {
                __CreateMethod_IPluginHostCallback_0_PublishPayload(),
                __CreateMethod_IPluginHostCallback_1_Log(),
                __CreateMethod_IPluginHostCallback_2_Heartbeat(),
                __CreateMethod_IPluginHostCallback_3_RequestUserInputAsync(),
                __CreateMethod_IPluginHostCallback_4_RequestSettingsSnapshotAsync(),
                __CreateMethod_IPluginHostCallback_5_RequestSettingWriteAsync(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_0_PublishPayload()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, global::PolyType.Abstractions.Unit>
            {
                Name = "PublishPayload",
                IsPublic = true,
                IsVoidLike = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IPluginHostCallback_0,
                MethodBaseFactory = __MethodInfo_IPluginHostCallback_0,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>((null!, null!), 2, 3UL),
                MethodInvoker = static (ref target, ref state) => { target.PublishPayload(state.Arguments.Item1, state.Arguments.Item2); return new System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit>(global::PolyType.Abstractions.Unit.Value); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostCallback_0()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, string>
                {
                    Position = 0,
                    Name = "channel",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_0()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, string>
                {
                    Position = 1,
                    Name = "payloadJson",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_0()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostCallback_0()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("PublishPayload", __BindingFlags_All, null, [typeof(string), typeof(string), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_1_Log()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, global::PolyType.Abstractions.Unit>
            {
                Name = "Log",
                IsPublic = true,
                IsVoidLike = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IPluginHostCallback_1,
                MethodBaseFactory = __MethodInfo_IPluginHostCallback_1,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>((null!, null!), 2, 3UL),
                MethodInvoker = static (ref target, ref state) => { target.Log(state.Arguments.Item1, state.Arguments.Item2); return new System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit>(global::PolyType.Abstractions.Unit.Value); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostCallback_1()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, string>
                {
                    Position = 0,
                    Name = "level",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_1()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string)>, string>
                {
                    Position = 1,
                    Name = "message",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_1()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostCallback_1()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("Log", __BindingFlags_All, null, [typeof(string), typeof(string), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_2_Heartbeat()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.EmptyArgumentState, global::PolyType.Abstractions.Unit>
            {
                Name = "Heartbeat",
                IsPublic = true,
                IsVoidLike = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = Unit,
                MethodBaseFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("Heartbeat", __BindingFlags_All, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (ref target, ref state) => { target.Heartbeat(); return new System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit>(global::PolyType.Abstractions.Unit.Value); },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_3_RequestUserInputAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, string>
            {
                Name = "RequestUserInputAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = String,
                ParametersFactory = __CreateMethodParameters_IPluginHostCallback_3,
                MethodBaseFactory = __MethodInfo_IPluginHostCallback_3,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>((null!, default), 2, 3UL),
                MethodInvoker = static (ref target, ref state) => { var task = target.RequestUserInputAsync(state.Arguments.Item1, state.Arguments.Item2); return new System.Threading.Tasks.ValueTask<string>(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostCallback_3()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, string>
                {
                    Position = 0,
                    Name = "schemaJson",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_3()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, global::System.Threading.CancellationToken>
                {
                    Position = 1,
                    Name = "cancellationToken",
                    ParameterType = CancellationToken,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_3()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostCallback_3()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("RequestUserInputAsync", __BindingFlags_All, null, [typeof(string), typeof(global::System.Threading.CancellationToken), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_4_RequestSettingsSnapshotAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>, string>
            {
                Name = "RequestSettingsSnapshotAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = String,
                ParametersFactory = __CreateMethodParameters_IPluginHostCallback_4,
                MethodBaseFactory = __MethodInfo_IPluginHostCallback_4,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>(default, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => { var task = target.RequestSettingsSnapshotAsync(state.Arguments); return new System.Threading.Tasks.ValueTask<string>(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostCallback_4()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>, global::System.Threading.CancellationToken>
                {
                    Position = 0,
                    Name = "cancellationToken",
                    ParameterType = CancellationToken,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_4()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostCallback_4()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("RequestSettingsSnapshotAsync", __BindingFlags_All, null, [typeof(global::System.Threading.CancellationToken), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostCallback_5_RequestSettingWriteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback, global::PolyType.SourceGenModel.SmallArgumentState<(string, string, global::System.Threading.CancellationToken)>, bool>
            {
                Name = "RequestSettingWriteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostCallback,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IPluginHostCallback_5,
                MethodBaseFactory = __MethodInfo_IPluginHostCallback_5,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string, global::System.Threading.CancellationToken)>((null!, null!, default), 3, 7UL),
                MethodInvoker = static (ref target, ref state) => { var task = target.RequestSettingWriteAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3); return new System.Threading.Tasks.ValueTask<bool>(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostCallback_5()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, global::System.Threading.CancellationToken)>, string>
                {
                    Position = 0,
                    Name = "name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_5()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, global::System.Threading.CancellationToken)>, string>
                {
                    Position = 1,
                    Name = "valueJson",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_5()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, global::System.Threading.CancellationToken)>, global::System.Threading.CancellationToken>
                {
                    Position = 2,
                    Name = "cancellationToken",
                    ParameterType = CancellationToken,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostCallback_5()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostCallback_5()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback).GetMethod("RequestSettingWriteAsync", __BindingFlags_All, null, [typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken), ], null);

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __CreateAttributes_IPluginHostCallback()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::StreamJsonRpc.JsonRpcContractAttribute(),
                    IsInherited = false,
                },
            };
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc"/>.</summary>
        public global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc> IPluginHostRpc
            => __IPluginHostRpc ?? __Init_Singleton(ref __IPluginHostRpc, __Create_IPluginHostRpc());

        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc> __Create_IPluginHostRpc()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc>
            {
                MethodsFactory = __CreateMethods_IPluginHostRpc,
                AttributeFactory = __CreateAttributes_IPluginHostRpc,
                Provider = this,
            };

            return typeShape;
        }

        private global::PolyType.Abstractions.IMethodShape[] __CreateMethods_IPluginHostRpc()
        {
            return new global::PolyType.Abstractions.IMethodShape[]
            {
                __CreateMethod_IPluginHostRpc_0_InitializeAsync(),
                __CreateMethod_IPluginHostRpc_1_StopAsync(),
                __CreateMethod_IPluginHostRpc_2_ApplyConfigurationAsync(),
                __CreateMethod_IPluginHostRpc_3_PingAsync(),
                __CreateMethod_IPluginHostRpc_4_SettingsChanged(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostRpc_0_InitializeAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>, global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>
            {
                Name = "InitializeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostRpc,
                ReturnType = PluginDescriptorDto,
                ParametersFactory = __CreateMethodParameters_IPluginHostRpc_0,
                MethodBaseFactory = __MethodInfo_IPluginHostRpc_0,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>(default, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => { var task = target.InitializeAsync(state.Arguments); return new System.Threading.Tasks.ValueTask<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostRpc_0()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Threading.CancellationToken>, global::System.Threading.CancellationToken>
                {
                    Position = 0,
                    Name = "cancellationToken",
                    ParameterType = CancellationToken,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostRpc_0()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostRpc_0()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc).GetMethod("InitializeAsync", __BindingFlags_All, null, [typeof(global::System.Threading.CancellationToken), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostRpc_1_StopAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.SourceGenModel.EmptyArgumentState, global::PolyType.Abstractions.Unit>
            {
                Name = "StopAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IPluginHostRpc,
                ReturnType = Unit,
                MethodBaseFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc).GetMethod("StopAsync", __BindingFlags_All, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (ref target, ref state) => { var task = target.StopAsync(); return global::PolyType.Abstractions.Unit.FromTaskAsync(task); },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostRpc_2_ApplyConfigurationAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, bool>
            {
                Name = "ApplyConfigurationAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostRpc,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IPluginHostRpc_2,
                MethodBaseFactory = __MethodInfo_IPluginHostRpc_2,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>((null!, default), 2, 3UL),
                MethodInvoker = static (ref target, ref state) => { var task = target.ApplyConfigurationAsync(state.Arguments.Item1, state.Arguments.Item2); return new System.Threading.Tasks.ValueTask<bool>(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostRpc_2()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, string>
                {
                    Position = 0,
                    Name = "configurationJson",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostRpc_2()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::System.Threading.CancellationToken)>, global::System.Threading.CancellationToken>
                {
                    Position = 1,
                    Name = "cancellationToken",
                    ParameterType = CancellationToken,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostRpc_2()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostRpc_2()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc).GetMethod("ApplyConfigurationAsync", __BindingFlags_All, null, [typeof(string), typeof(global::System.Threading.CancellationToken), ], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostRpc_3_PingAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.SourceGenModel.EmptyArgumentState, int>
            {
                Name = "PingAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IPluginHostRpc,
                ReturnType = Int32,
                MethodBaseFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc).GetMethod("PingAsync", __BindingFlags_All, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (ref target, ref state) => { var task = target.PingAsync(); return new System.Threading.Tasks.ValueTask<int>(task); },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IPluginHostRpc_4_SettingsChanged()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.SourceGenModel.SmallArgumentState<string>, global::PolyType.Abstractions.Unit>
            {
                Name = "SettingsChanged",
                IsPublic = true,
                IsVoidLike = true,
                DeclaringType = IPluginHostRpc,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IPluginHostRpc_4,
                MethodBaseFactory = __MethodInfo_IPluginHostRpc_4,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<string>(null!, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => { target.SettingsChanged(state.Arguments); return new System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit>(global::PolyType.Abstractions.Unit.Value); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IPluginHostRpc_4()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<string>, string>
                {
                    Position = 0,
                    Name = "changesJson",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromStart,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IPluginHostRpc_4()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IPluginHostRpc_4()
            => typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc).GetMethod("SettingsChanged", __BindingFlags_All, null, [typeof(string), ], null);

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __CreateAttributes_IPluginHostRpc()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::StreamJsonRpc.JsonRpcContractAttribute(),
                    IsInherited = false,
                },
            };
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::System.Int32"/>.</summary>
        public global::PolyType.ITypeShape<int> Int32
            => __Int32 ?? __Init_Singleton(ref __Int32, __Create_Int32());

        private global::PolyType.ITypeShape<int> __Create_Int32()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.Int32>
            {
                Provider = this,
            };

            return typeShape;
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto"/>.</summary>
        public global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto> PluginDescriptorDto
            => __PluginDescriptorDto ?? __Init_Singleton(ref __PluginDescriptorDto, __Create_PluginDescriptorDto());

        private global::PolyType.ITypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto> __Create_PluginDescriptorDto()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>
            {
                PropertiesFactory = __CreateProperties_PluginDescriptorDto,
                ConstructorFactory = __CreateConstructor_PluginDescriptorDto,
                Provider = this,
            };

            return typeShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PluginDescriptorDto()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto, string>
                {
                    Position = 0,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>)PluginDescriptorDto,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto).GetProperty("Id", __BindingFlags_Instance_All, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto, string>
                {
                    Position = 1,
                    Name = "DisplayName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>)PluginDescriptorDto,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.DisplayName,
                    Setter = static (ref obj, value) => obj.DisplayName = value,
                    MemberInfoFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto).GetProperty("DisplayName", __BindingFlags_Instance_All, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto, int>
                {
                    Position = 2,
                    Name = "ContractApiVersion",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>)PluginDescriptorDto,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.ContractApiVersion,
                    Setter = static (ref obj, value) => obj.ContractApiVersion = value,
                    MemberInfoFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto).GetProperty("ContractApiVersion", __BindingFlags_Instance_All, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PluginDescriptorDto()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>)PluginDescriptorDto,
                DefaultConstructor = static () => new global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto(),
                MethodBaseFactory = static () => typeof(global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto).GetConstructor(__BindingFlags_Instance_All, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::System.String"/>.</summary>
        public global::PolyType.ITypeShape<string> String
            => __String ?? __Init_Singleton(ref __String, __Create_String());

        private global::PolyType.ITypeShape<string> __Create_String()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.String>
            {
                Provider = this,
            };

            return typeShape;
        }

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that represents the type <see cref="global::PolyType.Abstractions.Unit"/>.</summary>
        public global::PolyType.ITypeShape<global::PolyType.Abstractions.Unit> Unit
            => __Unit ?? __Init_Singleton(ref __Unit, __Create_Unit());

        private global::PolyType.ITypeShape<global::PolyType.Abstractions.Unit> __Create_Unit()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::PolyType.Abstractions.Unit>
            {
                ConstructorFactory = __CreateConstructor_Unit,
                Provider = this,
            };

            return typeShape;
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Unit()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::PolyType.Abstractions.Unit, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::PolyType.Abstractions.Unit>)Unit,
                DefaultConstructor = static () => default(global::PolyType.Abstractions.Unit),
                MethodBaseFactory = static () => typeof(global::PolyType.Abstractions.Unit).GetConstructor(__BindingFlags_Instance_All, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_Boolean(global::System.Type type)
        {
            if (type != typeof(global::System.Boolean))
            {
                return null;
            }

            return Boolean;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_CancellationToken(global::System.Type type)
        {
            if (type != typeof(global::System.Threading.CancellationToken))
            {
                return null;
            }

            return CancellationToken;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_IPluginHostCallback(global::System.Type type)
        {
            if (type != typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostCallback))
            {
                return null;
            }

            return IPluginHostCallback;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_IPluginHostRpc(global::System.Type type)
        {
            if (type != typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc))
            {
                return null;
            }

            return IPluginHostRpc;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_Int32(global::System.Type type)
        {
            if (type != typeof(global::System.Int32))
            {
                return null;
            }

            return Int32;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_PluginDescriptorDto(global::System.Type type)
        {
            if (type != typeof(global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto))
            {
                return null;
            }

            return PluginDescriptorDto;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_String(global::System.Type type)
        {
            if (type != typeof(global::System.String))
            {
                return null;
            }

            return String;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::PolyType.ITypeShape? __GetShape_Unit(global::System.Type type)
        {
            if (type != typeof(global::PolyType.Abstractions.Unit))
            {
                return null;
            }

            return Unit;
        }
    }
}
